namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Namespace Inclusions

    using System;
    using System.Collections.Generic;
    using System.IO;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    #endregion

    /// <summary>
    /// Handles the transport and management of <see cref="UserPref"/> object 
    /// data to and from a Btrieve data file (*.dat).
    /// </summary>
    public class UserPrefDALC : _BaseDALC
    {
        /// <summary>
        /// This constructor opens no file. OpenFile must be called before any read, write or lock.
        /// </summary>
        public UserPrefDALC()
        {
            
        }

        public UserPrefDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The file is opened first, and the resulting status is turned into an exception, so a
            // constructed instance always has the file open with Ok status.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                // A missing file gets its own exception type, so callers can tell it apart from
                // every other open failure, which is reported as IOException carrying the status.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        #region Methods

        #region Open File

        /// <summary>
        /// Physically opens the Btrieve data file (*.dat).
        /// </summary>
        /// <param name="datFileName">
        /// Full path & file name to the Btrieve file (*.dat) which is to be opened.
        /// </param>
        /// <param name="accessMode">
        /// Exclusive or Normal access.
        /// </param>
        /// <param name="cacheTimeout">
        /// How long to cache data in memory as to not have it physically 
        /// read data from the file on disk.
        /// </param>
        /// <param name="enableTimestamp">
        /// Whether to automatically apply the system date/time
        /// to entries when physically saving to disk.
        /// </param>
        /// <param name="userId">
        /// This is an id value which is pasted into the end of a 
        /// log file's file name.  This would only be used if 
        /// logging is enabled.
        /// </param>
        /// <param name="systemId">
        /// This is a version value that is pasted into the end of a 
        /// log file's file name.  This would only be used if 
        /// logging is enabled.
        /// </param>
        /// <returns>
        /// A <see cref="BtrStatus"/> value which can aide 
        /// callers in determining success or failure of the 
        /// attempted operation.
        /// </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region GetMethods

        /// <summary>
        /// Determines whether the <see cref="UserPref"/> record exists in the data file.
        /// </summary>
        /// <param name="commonObject">
        ///    The <see cref="UserPref"/> object to search out in the data file.
        /// </param>
        /// <param name="keyNumber">
        ///    The key in the data file to search on when attempting to locate the requested <paramref name="commonObject"/>.
        /// </param>
        /// <returns>
        ///    Returns true when the requested <paramref name="commonObject"/> is found in the data file; 
        ///    otherwise false is returned.
        /// </returns>
        public bool Exists(ref UserPref commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. A match replaces commonObject with the stored record,
            // and a miss clears it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the data from the Btrieve file using a key number and doesn't perform a cached GET.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The integer representation of the data
        /// element you want to "search" by.
        /// </param>
        /// <returns>
        /// Returns True if the GET succeeded; 
        /// otherwise returns False.
        /// </returns>
        public bool Get(ref UserPref commonObject, short keyNumber = 0)
        {
            // Only Ok counts as found. Not-found, locked and any other status all give false, and
            // the exact status stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetEqual(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the "first record" key specified.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetFirst(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.  This method will grab
        /// the record immediately following the record pointed to by 
        /// the <i>keyNumber</i> parameter.  It is best used when you want 
        /// to grab a single record that follows a record which can't 
        /// (or doesn't if your blessed) physically exist.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetGreater(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.  This method will grab
        /// the record pointed to by <i>keyNumber</i>.  If an error occurs with the 
        /// attempted grab then it'll attempt to get the next record.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the "last record" key specified.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetLast(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.  This method 
        /// will grab the record immediately preceeding the record pointed to by 
        /// the <i>keyNumber</i> parameter.  It is best used when you want 
        /// to grab a single record or count the number of records that exists 
        /// before/after a single record.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetLess(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.  This method 
        /// will grab the record pointed to by <i>keyNumber</i> and if 
        /// an error occurs with the attempted grab then it'll attempt to get the 
        /// previous record.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the required matching <see cref="UserPref"/> objects from the
        /// database each time the method is called.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Invalid <i>keyNumber</i> parameter specified.
        /// </exception>
        /// <param name="commonObject">
        ///     The <see cref="UserPref"/> object
        ///     to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file that
        /// must perform matching on the DAT file to get the requested
        /// <see cref="UserPref"/> records.
        /// </param>
        public List<UserPref> GetList(UserPref commonObject, short keyNumber)
        {
            // -1 scans every record from GetFirst. 0 lists one employee's records. Any other value
            // from 1 up passes this check but throws ArgumentException inside the loop, and only
            // when the first read is Ok. If that read fails, an empty list comes back instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<UserPref>();

            var needToGetNext = true;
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

                // Seed the record buffer with the caller's key values, so GetGreaterOrEqual starts
                // at the first record whose key is at or after them. The scan then ends at the
                // first record with a different EmployeeID. It returns all of one employee's
                // records only if the key orders those records together.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first non-Ok status, such as the end of the file, or at the
            // first record outside the requested range. A failed first read returns an empty list.
            while (_btrStatus == BtrStatus.Ok && needToGetNext)
            {
                // data is used only to compare the current record with commonObject. The items
                // added to the list come from GetRecordData.
                using (var data = new UserPref {tRecBuffer = _datFile.Record.ValueRaw})
                {
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        case 0:
                            // Compare trimmed and upper-cased, so "ab  " and "AB" match. If
                            // commonObject.EmployeeID or KindOfPreference is null, Trim throws
                            // NullReferenceException.
                            if (data.EmployeeID.Trim().ToUpper() == commonObject.EmployeeID.Trim().ToUpper())
                            {
                                // A blank KindOfPreference on commonObject lists every preference
                                // of the employee. A non-blank one stops at the first record whose
                                // kind differs. For example, asking for employee E1 with kind "X"
                                // collects records from the first one at or after that key until
                                // the kind changes.
                                if (data.KindOfPreference.Trim().ToUpper() != commonObject.KindOfPreference.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KindOfPreference.Trim()))
                                {
                                    needToGetNext = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                needToGetNext = false;
                            }

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }

                    // Step along the same path the scan started on: without a key for -1, and
                    // along keyNumber otherwise, so the order matches the first read.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext();
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.  The data gathered 
        /// is the one follwing the current data record.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="UserPref"/> object
        ///     to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetNext(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.  The data gathered 
        /// is the record preceeding the current data record.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GetPrevious(ref UserPref commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the current bookmark.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object to populate with
        /// the record.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus GoToBookMark(ref UserPref commonObject)
        {
            // With no bookmark set, nothing is read and commonObject is left unchanged, while the
            // status becomes NoCurrentPosition.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            _btrStatus = BtrStatus.NoCurrentPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the "first record" key specified.  Bringing 
        /// this .Next will go to the second item in the dat file.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="UserPref"/> object
        ///     to grab the data for.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus StepFirst(ref UserPref commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the "last record" key specified.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="UserPref"/> object
        ///     to grab the data for.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus StepLast(ref UserPref commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="UserPref"/> object
        ///     to grab the data for.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus StepNext(ref UserPref commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the <see cref="UserPref"/> Btrieve record 
        /// that is pointed at by the key specified.  The data gathered 
        /// is the record preceeding the current data record.
        /// </summary>
        /// <param name="commonObject">
        ///     The <see cref="UserPref"/> object
        ///     to grab the data for.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the GET.
        /// </returns>
        public BtrStatus StepPrevious(ref UserPref commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Retrieves a <see cref="UserPref"/> object containing
        /// the data which is about to be iterated over multiple times
        /// during a call to <see cref="GetList"/>.
        /// </summary>
        /// <returns>
        /// Returns a <see cref="UserPref"/> object containing
        /// the data which is about to be iterated over multiple times
        /// during a call to <see cref="GetList"/>.
        /// </returns>
        private UserPref GetRecordData()
        {
            return new UserPref {tRecBuffer = _datFile.Record.ValueRaw};
        }

        /// <summary>
        /// Performs a Btrieve GET operation and sets the <i>_btrStatus</i> 
        /// to the appropiate value for further interrogation by calling 
        /// methods.
        /// </summary>
        /// <param name="operation">
        /// A <see cref="BtrOpCode"/> which is the type of 
        /// GET operation being executed.
        /// </param>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns <i>_btrStatus</i> which contains the result
        /// of the operation.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UserPref commonObject, short keyNumber = 0)
        {
            // The caller's buffer goes in first so that key-based reads have key values to search
            // from. The Step operations ignore both the buffer's keys and keyNumber.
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
                    // Step operations take no key number. The keyNumber default of 0 reaches this
                    // method but is not passed on.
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

            // On any non-Ok status the caller's object is cleared, so its original key values are
            // lost. A caller that wants to retry must set them again.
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

        #endregion

        #region Save

        /// <summary>
        /// Delete  the <see cref="UserPref"/> Btrieve record from the dat
        /// file.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <returns>
        /// Returns True if the delete succeeded;
        /// otherwise returns False.
        /// </returns>
        public bool Delete(UserPref commonObject, short keyNumber = 0)
        {
            // DeleteLast is reached only after a successful lookup on keyNumber, so it runs right
            // after the file has been positioned on that record. A failed lookup returns false and
            // also clears commonObject.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #region Save Methods

        /// <summary>
        /// Save the <see cref="UserPref"/> Btrieve record 
        /// to the dat file.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <returns>
        /// Returns with a <see cref="BtrStatus"/> which informs the call of the outcome of the Insert method.
        /// </returns>
        public BtrStatus Insert(ref UserPref commonObject)
        {
            // The buffer is copied back only on success, so the caller sees the record as the file
            // layer holds it after the insert. On failure the caller's object is left as it was,
            // unlike the get methods, which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Save the <see cref="UserPref"/> Btrieve record 
        /// to the dat file.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <returns>
        /// Returns True if the Save succeeded;
        /// otherwise returns False.
        /// </returns>
        public bool InsertOrUpdate(UserPref commonObject, short keyNumber = 0)
        {
            // Copy the caller's values before Exists runs. Exists overwrites commonObject with the
            // stored record on a match, or clears it on a miss, so the write must use tmp to keep
            // what the caller asked to save. Update runs straight after the lookup, while the file
            // is still positioned on the matched record.
            var tmp = new UserPref {tRecBuffer = commonObject.tRecBuffer};
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tmp) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref tmp) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Save the <see cref="UserPref"/> Btrieve record 
        /// to the dat file while obtaining a multi-record lock.
        /// </summary>
        /// <exception cref="RecordLockedException">
        /// Thrown when the record the call is trying to save is 
        /// currently locked (not available).
        /// </exception>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the save.
        /// </returns>
        public BtrStatus SaveAndLockMulti(UserPref commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
        }

        /// <summary>
        /// Save the <see cref="UserPref"/> Btrieve record 
        /// to the dat file while obtaining a single-record lock.
        /// </summary>
        /// <exception cref="RecordLockedException">
        /// Thrown when the record the call is trying to save is 
        /// currently locked (not available).
        /// </exception>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to save.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the save.
        /// </returns>
        public BtrStatus SaveAndLockSingle(UserPref commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
        }

        /// <summary>
        /// Save the <see cref="UserPref"/> Btrieve record 
        /// to the dat file.
        /// </summary>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <returns>
        /// Returns the <see cref="BtrStatus"/> resulting from the update.
        /// </returns>
        public BtrStatus Update(ref UserPref commonObject)
        {
            // As with Insert, the caller's object is refreshed only on Ok and is left as it was on
            // failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves a <see cref="UserPref"/> to the underlying Btrieve file.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// When specifying the <i>lockType</i>, you can only select 
        /// <see cref="BtrOpCode.NotSet"/>, 
        /// <see cref="BtrOpCode.GetEqualWithSingleLock"/>, or
        /// <see cref="BtrOpCode.GetEqualWithMultiLock"/>.
        /// </exception>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/> object
        /// to grab the data for.
        /// </param>
        /// <param name="keyNumber">
        /// The keyNumber value to point to on the DAT file.
        /// </param>
        /// <param name="lockType">
        /// The <see cref="BtrOpCode"/> value which defines what specific lock must be used 
        /// to complete a successful save.
        /// </param>
        /// <returns>
        /// A <see cref="BtrStatus"/> which is the value of the attempted save 
        /// including success or failture.
        /// </returns>
        private BtrStatus Save(UserPref commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // NotSet saves without taking any lock. Any lock type other than the two GetEqual lock
            // codes is rejected before the buffer is touched.
            if (lockType != BtrOpCode.NotSet && (lockType != BtrOpCode.GetEqualWithSingleLock) && (lockType != BtrOpCode.GetEqualWithMultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this saves as an update or an insert depends on the _btrStatus left by the
            // previous call on this instance, not on a lookup done here. To get an update, the
            // record must have been read with Ok status just before; any other status leads to an
            // insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are taken only after a successful insert, never after an update. The
                    // lock call overwrites _btrStatus, so Save returns the lock's status. A record
                    // held by someone else makes the lock call throw RecordLockedException out of
                    // Save.
                    switch (lockType)
                    {
                        //Lock Single record
                        case BtrOpCode.GetEqualWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        //Lock Multi-record
                        case BtrOpCode.GetEqualWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region Record Lock Methods

        /// <summary>
        /// Locks a record to the specified <paramref name="keyNumber"/> if it exists.
        /// </summary>
        /// <exception cref="RecordLockedException">
        /// Thrown when the record or file is in use and cannot be locked.
        /// </exception>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/>
        /// object to secure a multi lock on.
        /// </param>
        /// <param name="keyNumber">
        /// The record's key to use when attempting to lock.
        /// </param>
        /// <returns>
        /// Returns True if the lock attempt succeeded; otherwise False.
        /// </returns>
        public bool LockMultiRecord(ref UserPref commonObject, short keyNumber)
        {
            // Unlike Insert and Update, the buffer is copied back whatever the status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere throws. Every other failure returns false, with the status
            // left in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Locks a record to the specified <paramref name="keyNumber"/> if it exists.
        /// </summary>
        /// <exception cref="RecordLockedException">
        /// Thrown when the record or file is in use and cannot be locked.
        /// </exception>
        /// <param name="commonObject">
        /// The <see cref="UserPref"/>
        /// object to secure a single lock on.
        /// </param>
        /// <param name="keyNumber">
        /// The record's key to use when attempting to lock.
        /// </param>
        /// <returns>
        /// Returns True if the lock attempt succeeded; otherwise False.
        /// </returns>
        public bool LockSingleRecord(ref UserPref commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere throws. Every other failure returns false, with the status
            // left in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        #endregion

        #endregion

        #endregion
    }
}
