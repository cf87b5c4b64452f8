using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Contains the methods for accessing and manipulating PrmtActtbl DAT files.
    /// </summary>
    public class PrmtActDALC:_BaseDALC
    {
        #region Constructors

        /// <summary>
        /// This constructor opens no file. OpenFile must be called before any record operation.
        /// </summary>
        public PrmtActDALC()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="PrmtActDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">Enables the timestamp.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout in seconds.</param>
        /// <param name="systemId">The system id.</param>
        public PrmtActDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Attempt to open the Btrieve file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success aborts construction, so a constructed instance always
            // has its file open.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.",
                                                    datFileName);

                default:
                    throw new IOException(string.Format("{0} '{1}'.  {2} = '{3}'",
                                                        "Unable to open file",
                                                        datFileName,
                                                        "LastStatus",
                                                        _btrStatus));
            }
        }
        #endregion

        /// <summary>
        /// Opens/activates a Btrieve DAT file so that it's indexes (files) are ready for use.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout in seconds.</param>
        /// <param name="enableTimestamp">Enables the timestamp.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns>A <see cref="BtrStatus"/> for the last operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            const int fieldNumber_1 = 69;
            const int fieldNumber_2 = 77;
            const int fieldNumber_3 = 81;
            const int fieldNumber_4 = -1;
            const int fieldNumber_5 = 88;
            const int fieldNumber_6 = 96;
            const int fieldNumber_7 = 100;
            const int fieldNumber_8 = -1;

            // The values are passed by position, so their order must match the base OpenFile
            // parameter list.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       fieldNumber_1, fieldNumber_2, fieldNumber_3, fieldNumber_4, fieldNumber_5, fieldNumber_6, fieldNumber_7, fieldNumber_8);
            // The status is both stored and returned so later calls such as Save see the result of
            // this open.
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the specified <see cref="PrmtAct" /> exists.
        /// </summary>
        /// <param name="commonObject"><see cref="PrmtAct" />.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public bool Exists(ref PrmtAct commonObject, short keyNumber = 0)
        {
            // Beyond answering the question, this replaces commonObject's contents with the stored
            // record or clears them, and leaves the file positioned on the match.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified <see cref="PrmtAct" />.
        /// </summary>
        /// <param name="commonObject"><see cref="PrmtAct" />.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        /// <returns><c>true</c> if the record was found; otherwise <c>false</c>.</returns>
        /// <remarks>
        /// This method is calls <see cref="GetEqual" /> and compares the result to <see cref="BtrStatus.Success" /> and only returns 
        /// the value of that expression for easier database access.  If you are not looking at the return value, it is recommended that you 
        /// call <see cref="GetEqual" /> as that method gets the specified <see cref="BtrOpCode.RecordEqual" /> and returns the actual 
        /// <see cref="BtrStatus" /> which is more in keeping with expected behavior and does not engineer in the compare logic.
        /// </remarks>
        public bool Get(ref PrmtAct commonObject, short keyNumber = 0)
        {
            // Only Success counts as found. Any other status, including an error, reads as false,
            // and the object is cleared in either failure case.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Gets the specified Record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the partially filled in Record to get.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetEqual(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.RecordEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first Record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the first Record.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetFirst(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record whose key is greater than the current key value.
        /// </summary>
        /// <param name="commonObject">Contains the values of the greater Record.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetGreater(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record whose key is greater than or equal to the current key value.
        /// </summary>
        /// <param name="commonObject">Contains the value of the greater or equal Record.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetGreaterOrEqual(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last Record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the last Record of the sorted data.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetLast(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous Record whose key is less than the current key value.
        /// </summary>
        /// <param name="commonObject">Contains the value of the less Record.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetLess(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous Record whose key is less than or equal to the current key value.
        /// </summary>
        /// <param name="commonObject">Contains the value of the less Record or equal.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetLessOrEqual(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses <paramref name="commonObject"/> to create a list (collection) of <see cref="PrmtAct"/> received
        /// by querying all records using the specified <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject"><see cref="PrmtAct"/> containing search criteria.</param>
        /// <param name="keyNumber">The key number to use.  Must be greater than or equal to '-1'.  See remarks.</param>
        /// <returns><see cref="List{PrmtAct}"/></returns>
        /// <exception cref="ArgumentNullException">commonObject is <b>null</b></exception>
        /// <exception cref="ArgumentOutOfRangeException">keyNumber is less than <c>-1</c>.</exception>
        /// <exception cref="ArgumentException">keyNumber is an invalid key number.</exception>
        /// <remarks>
        /// <b>
        /// -1 -> Returns all records.<br />
        /// 0 -> PermitNum, Seq<br />
        /// 1 -> ActivityType, ActivityDate, ActivityTime<br />
        /// 2 -> EnteredByID, EnteredDate, EnteredTime<br />
        /// 3 -> WitnessID<br />
        /// </b>
        /// </remarks>
        public List<PrmtAct> GetList(PrmtAct commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var list = new List<PrmtAct>();
            bool add = true;

            #region We need the first record.

            // Key -1 ignores commonObject, so null is allowed here, and it walks every record in
            // key 0 order. An empty file gives an empty list.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The criteria are loaded into the record buffer because the greater-or-equal
                // positioning takes its key value from that buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // If this positioning fails, the loop never runs, so an unsupported key number
                // returns an empty list instead of reaching the ArgumentException below.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            #endregion 

            // The walk ends on the first non-Success status, which includes reaching the end of
            // the file, or on the first record that fails the tests below. Matches are therefore
            // collected only while they run consecutively in key order from the starting position.
            while (_btrStatus == BtrStatus.Success && add)
            {
                add = true;
                using (var searchInfo = new PrmtAct())
                {
                    searchInfo.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        case 0:
                            // All comparisons ignore surrounding spaces and letter case. For
                            // example, " ab12 " in the record matches "AB12" in the criteria.
                            if (searchInfo.PermitNum.Trim().ToUpper() == commonObject.PermitNum.Trim().ToUpper())
                            {
                                // An empty Seq in the criteria matches any Seq. A non-empty Seq
                                // that differs ends the whole listing rather than skipping this
                                // one record.
                                if (searchInfo.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    add = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                                add = false;
                            break;

                        case 1:
                            if (searchInfo.ActivityType.Trim().ToUpper() == commonObject.ActivityType.Trim().ToUpper())
                            {
                                // Empty ActivityDate or ActivityTime criteria act as wildcards. A
                                // differing non-empty value ends the listing, as for Seq under key
                                // 0.
                                if (searchInfo.ActivityDate.Trim().ToUpper() != commonObject.ActivityDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ActivityDate.Trim()))
                                {
                                    add = false;
                                    break;
                                }

                                if (searchInfo.ActivityTime.Trim().ToUpper() != commonObject.ActivityTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ActivityTime.Trim()))
                                {
                                    add = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                                add = false;
                            break;

                        case 2:
                            if (searchInfo.EnteredByID.Trim().ToUpper() == commonObject.EnteredByID.Trim().ToUpper())
                            {
                                // Empty EnteredDate or EnteredTime criteria act as wildcards. A
                                // differing non-empty value ends the listing.
                                if (searchInfo.EnteredDate.Trim().ToUpper() != commonObject.EnteredDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EnteredDate.Trim()))
                                {
                                    add = false;
                                    break;
                                }

                                if (searchInfo.EnteredTime.Trim().ToUpper() != commonObject.EnteredTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EnteredTime.Trim()))
                                {
                                    add = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                                add = false;
                            break;

                        case 3:
                            // Key 3 has a single field, so only WitnessID is compared.
                            if (searchInfo.WitnessID.Trim().ToUpper() == commonObject.WitnessID.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                add = false;
                            break;

                        // Reached only after a record has been positioned, because the key number
                        // is checked inside the loop.
                        default:
                            throw new ArgumentException(string.Format("Invalid {0} parameter specified.  Key[{1}]", "keyNumber", keyNumber.ToString()));
                    }
                }

                #region We need the next record.
                if (keyNumber == -1)
                {
                    // Key -1 steps along key 0, the same path GetFirst(0) started on. Stepping
                    // another key would skip or repeat records.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                #endregion
            }

            return list;
        }

        /// <summary>
        /// Gets the next record in the file.
        /// </summary>
        /// <param name="commonObject">Contains the values of the next Record.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetNext(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the previous Record.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public BtrStatus GetPrevious(ref PrmtAct commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the bookmarked Record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus GoToBookMark(ref PrmtAct commonObject)
        {
            // Without a bookmark, commonObject is left untouched and NoBookmark is reported.
            if (_datFile.BookmarkIsSet)
            {
                // The stored bookmark key is used so that later next and previous calls continue
                // along the same key that was active when the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }

            _btrStatus = BtrStatus.NoBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first step record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the first step Record.</param>
        public BtrStatus StepFirst(ref PrmtAct commonObject)
        {
            // Step operations walk the file in physical order and take no key, so 0 is passed only
            // to fill the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstStep, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the last step record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the last step Record.</param>
        public BtrStatus StepLast(ref PrmtAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLastStep, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the next record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the next step Record.</param>
        public BtrStatus StepNext(ref PrmtAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNextStep, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the previous record.
        /// </summary>
        /// <param name="commonObject">Contains the values of the previous step Record.</param>
        public BtrStatus StepPrevious(ref PrmtAct commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousStep, ref commonObject, 0);
        }
        #region Private Methods
        // ReSharper disable UnusedMethodReturnValue.Local
        /// <summary>
        /// Gets an <see cref="PrmtAct"/> containing the data from <see cref="_datFile"/>.<see cref="BaseDATFile.Record"/>.
        /// </summary>
        /// <returns><see cref="PrmtAct"/> containing the data.</returns>
        private PrmtAct GetRecordData()
        {
            var record = new PrmtAct();
            // ReSharper disable AccessToDisposedClosure
            record.tRecBuffer = _datFile.Record.ValueRaw;

            return record;
            // ReSharper restore AccessToDisposedClosure
        }
        // ReSharper restore UnusedMethodReturnValue.Local

        /// <summary>
        /// Executes the specified Btrieve GetXXX operation.
        /// </summary>
        /// <param name="operation">The <see cref="BtrOpCode"/>.</param>
        /// <param name="commonObject"><see cref="PrmtAct"/>.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PrmtAct commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the equal, greater and less operations
            // read their key value from it. The first, last and step operations still overwrite it
            // when they succeed.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.RecordEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirstRecord:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreaterThan:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterThanOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLastRecord:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLessThan:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessThanOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNextRecord:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPreviousRecord:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.GetFirstStep:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.GetLastStep:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.GetNextStep:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.GetPreviousStep:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On any failure the object is cleared, so callers never keep values from an earlier
            // record after a failed read.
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
        #endregion

        /// <summary>
        /// Determines whether the specified <paramref name="commonObject"/>.<see cref="PrmtAct"/> exists, and if so, deletes it.
        /// </summary>
        /// <param name="commonObject">The object containing the values to search with.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public bool Delete(PrmtAct commonObject, short keyNumber = 0)
        {
            // The delete acts on the record just found by Exists, so nothing may run between the
            // lookup and DeleteLast.
            if (Exists(ref commonObject, keyNumber))
            {
                //Try to delete it
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Success;
            }

            // False covers both a record that was not found and a lookup that failed for another
            // reason.
            return false;
        }

        /// <summary>
        /// Inserts the <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus Insert(ref PrmtAct commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On failure the caller's object is left as it was, unlike the get operations, which
            // clear it.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Insert or update <paramref name="commonObject"/> depending on whether or not it exists.
        /// </summary>
        /// <param name="commonObject">The object containing the values to check for existence or insert.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public bool InsertOrUpdate(PrmtAct commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists runs, because Exists overwrites commonObject's
            // buffer with the stored record on a hit and clears it on a miss. Without the copy,
            // Update would write back the old stored values and Insert would write a cleared
            // record instead of the caller's data.
            var temp = new PrmtAct {tRecBuffer = commonObject.tRecBuffer};

            if (Exists(ref commonObject, keyNumber))
                return Update(ref temp) == BtrStatus.Success;
            return Insert(ref temp) == BtrStatus.Success;
        }

        /// <summary>
        /// If <see cref="PrmtAct.RecordWasLocked"/> is <c>false</c>, locks the record for multiple updates.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        /// <remarks>
        /// This will fail if another process has a lock on any portion or all of the file.
        /// </remarks>
        public BtrStatus SaveAndLockMulti(PrmtAct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// If <see cref="PrmtAct.RecordWasLocked"/> is <c>false</c>, locks the record for single updates.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        /// <remarks>
        /// This will fail if another process has a lock on any portion or all of the file.
        /// </remarks>
        public BtrStatus SaveAndLockSingle(PrmtAct commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus Update(ref PrmtAct commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            // On failure the caller's object is left as it was. On success it receives the buffer
            // as it stands after the update.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        #region Private Methods

        /// <summary>
        /// Save the specified <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        /// <param name="lockType">Type of the lock.</param>
        private BtrStatus Save(PrmtAct commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only Invalid, LockSingle and LockMulti are accepted; any other op code is rejected
            // before the record buffer is touched.
            if(lockType!=BtrOpCode.Invalid && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on _btrStatus left by whatever operation
            // ran last, not on a lookup made here. The caller must run a get for this record just
            // before saving, so that Success means the file is positioned on it.
            if (_btrStatus == BtrStatus.Success)
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock is taken only after a fresh insert; the update branch never locks.
                    // lockType Invalid means no lock.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Enables the multiple record lock.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public bool LockMultiRecord(ref PrmtAct commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            //Lock the record
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status, so on failure the caller sees
            // whatever the lock call left in it.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already locked by another process raises an exception instead of returning
            // false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            // True only for Success. Other failures come back as false without an exception.
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Enables the single record lock.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.  Default value = '0'.</param>
        public bool LockSingleRecord(ref PrmtAct commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Lock the record
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the lock status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already locked by another process raises an exception instead of returning
            // false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
