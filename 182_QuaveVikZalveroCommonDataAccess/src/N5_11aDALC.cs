using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class reads and writes N5_11a records in one Btrieve file. All methods share the file's
    /// current position and _btrStatus, so the order of calls on an instance matters: Save and
    /// Update act on what the previous call left behind.
    /// </summary>
    public class N5_11aDALC : _BaseDALC
    {
        #region --- Constructors ---

        /// <summary>
        /// This constructor opens no file; call OpenFile before using the read and write methods.
        /// </summary>
        public N5_11aDALC()
        {
        }

        /// <summary>
        /// The parameter order differs from OpenFile: here userId comes before enableTimestamp, so
        /// positional arguments cannot be carried over between the two calls.
        /// </summary>
        public N5_11aDALC(string datFileName, string userId = " ", bool enableTimestamp = true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than NoError makes construction fail. FileNotFound gets its own
            // exception type so callers can tell a missing file from other open errors.
            switch (this._btrStatus)
            {
                case BtrStatus.NoError:

                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // some other error
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region --- Open File Methods ---

        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 235, 243, 247, -1, 254, 262, 266, -1);
            // The status is also kept in _btrStatus, so a Save right after a successful open takes
            // the update path.
            return _btrStatus;
        }

        /// <summary>
        /// Determine whether the specified <see cref="N5_11a"/> exists.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="N5_11a"/> object with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">The number of the key that was populated on the <paramref name="commonObject"/>.</param>
        /// <returns><see langword="true"/> if the specified <see cref="N5_11a"/> object exists.</returns>
        public bool Exists(ref N5_11a commonObject, short keyNumber = 0)
        {
            // This behaves exactly like Get. The file is left on the found record and commonObject
            // is overwritten with it, or cleared when nothing matches.
            return Get(ref commonObject, keyNumber);
        }

        #endregion

        #region --- Get Methods ---

        /// <summary>
        /// The result is true only for NoError. A missing key and any other error both give false,
        /// with commonObject cleared.
        /// </summary>
        public bool Get(ref N5_11a commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Performs a GetEqual operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetEqual operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetEqual(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetFirst operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetFirst operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetFirst(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreater operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetGreater operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetGreater(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreaterOrEqual operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetGreaterOrEqual operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLast operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetLast operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetLast(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLess operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetLess operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetLess(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLessOrEqual operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetLessOrEqual operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetLessOrEqual(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a List(of N5_11a) object filled with all the N5_11a 
        /// records based on the keyNumber and KeySegment provided in the N5_11a object.
        /// </summary>
        public List<N5_11a> GetList(N5_11a commonObject, short keyNumber)
        {
            // keyNumber -1 reads the whole file in key 0 order and ignores commonObject, which may
            // then be null. 0 lists one incident's records as filtered below. Any key above 0
            // throws ArgumentException, but only once a record has been read. On an empty file or
            // a failed first read it returns an empty list instead.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<N5_11a> list = new List<N5_11a>();
            bool includeRecord = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The start position is taken from the key fields in this buffer, so commonObject
                // decides where the scan begins.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

            }

            // The loop ends at end of file, on any read error, or when a key 0 filter fails.
            // Records gathered before that point are returned.
            while (_btrStatus == BtrStatus.NoError && includeRecord)
            {
                using (N5_11a rec = new N5_11a())
                {
                    rec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            //read all
                            list.Add(GetRecordData());
                            break;

                        // The scan stops at the first record that fails a filter rather than
                        // skipping it. It relies on key 0 keeping a state's records, then a
                        // department's, then an incident's, next to each other. DeptState must
                        // always match. A blank DeptFDID, IncidentNum or Exposure in the filter
                        // matches any value. Comparisons ignore case and surrounding spaces.
                        // Example: state "ca", FDID "12345" and a blank incident number list every
                        // record of department 12345 in CA, and end at the first record of another
                        // department. A blank state matches only records whose state is blank.
                        case 0: //DeptState+DeptFDID+IncidentNum
                            if (rec.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
                            {
                                includeRecord = false; //Exit the loop.
                            }
                            else
                            {
                                if (rec.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && commonObject.DeptFDID.Trim() != "")
                                {
                                    includeRecord = false; //Exit the loop.
                                }
                                else
                                {
                                    if (rec.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && commonObject.IncidentNum.Trim() != "")
                                    {
                                        includeRecord = false; //Exit the loop.
                                    }
                                    else
                                    {
                                        if (rec.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && commonObject.Exposure.Trim() != "")
                                        {
                                            includeRecord = false; //Exit the loop.
                                        }
                                        else
                                        {
                                            list.Add(GetRecordData());
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // For -1 the walk continues on key 0. Otherwise the key that positioned the scan
                // also advances it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        /// <summary>
        /// Use this method to populate an N5_11a object from the MasterFile. and to get the next record after
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetNext operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetNext(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetPrevious operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/> and <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <param name="keyNumber">
        /// Specifies the key number to use to perform the GetPrevious operation.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus GetPrevious(ref N5_11a commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GoToBookMark operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/>
        /// </summary>
        /// <param name="commonObject">
        /// </param>
        /// <returns>
        /// </returns>
        public BtrStatus GoToBookMark(ref N5_11a commonObject)
        {
            // Without a bookmark, neither the file nor commonObject is touched and
            // InvalidPositioning is returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                // A failed jump clears commonObject just as the keyed reads do.
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Performs a StepFirst operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/>
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus StepFirst(ref N5_11a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a StepLast operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/>
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus StepLast(ref N5_11a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a StepNext operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/>
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus StepNext(ref N5_11a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a StepPrevious operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/>
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus StepPrevious(ref N5_11a commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// This builds an N5_11a from the record currently held in the file buffer.
        /// </summary>
        private N5_11a GetRecordData()
        {
            N5_11a rec = new N5_11a();
            rec.tRecBuffer = _datFile.Record.ValueRaw;
            return rec;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_11a commonObject, short keyNumber = 0)
        {
            // The key values for the Equal, Greater and Less reads travel in the record buffer, so
            // it is loaded from commonObject before the call. The Step operations ignore
            // keyNumber.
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

            // On success commonObject receives the record that was read. On any failure it is
            // cleared, so after a miss the search values are gone and must be set again before a
            // retry.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the <see cref="N5_11a"/> record that matches <paramref name="commonObject"/> on the given key.
        /// </summary>
        /// <returns><see langword="true"/> if <paramref name="commonObject"/> is successfully deleted.</returns>
        public bool Delete(N5_11a commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the record with GetEqual and replaces commonObject's
            // buffer with the stored copy. The delete runs only after that read succeeds. The
            // result is false both when no record matches and when the delete itself fails.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError) return true;
                else
                    return false;
            }
            else
                return false;
        }

        #endregion

        #region --- Insert Methods ---

        /// <summary>
        /// Performs an Insert operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/>
        /// </summary>
        /// <param name="commonObject">An instance of <see cref="QuaveVik.Zalvero.Common.Objects.N5_11a"/> to be inserted.</param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus Insert(ref N5_11a commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Unlike the reads, a failed insert leaves commonObject's buffer as given, so the same
            // data can be retried.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Inserts the <paramref name="commonObject"/> into the database when the record does not already exist.  Updates 
        /// the record when it does exist.
        /// </summary>
        /// <param name="commonObject">An instance of <see cref="QuaveVik.Zalvero.Common.Objects.N5_11a"/> to be inserted/updated.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(N5_11a commonObject, short keyNumber = 0)
        {
            N5_11a tempRecord = new N5_11a();
            // Exists overwrites commonObject's buffer with the stored record on a hit and clears
            // it on a miss. The values to write are therefore taken into tempRecord before the
            // lookup runs. Writing commonObject after Exists would save the stored or blank data
            // instead of the caller's.
            tempRecord.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // The successful GetEqual inside Exists left the file on the matching record, and
                // that is the record Update rewrites.
                return (Update(ref tempRecord) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref tempRecord) == BtrStatus.NoError);
            }
        }

        #endregion

        #region --- Insert/Update and lock methods ---

        public BtrStatus SaveAndLockMulti(N5_11a commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save inserts.
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(N5_11a commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        #endregion

        #region --- Update Methods ---

        /// <summary>
        /// Performs an Update operation on the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// with the given <paramref name="commonObject"/>
        /// </summary>
        /// <param name="commonObject">
        /// A <see cref="QuaveVik.Zalvero.Common.Objects.BaseCommonObject"/> with at least one common key value from the table populated.
        /// </param>
        /// <returns>
        /// The code returned by the Btrieve operation across the <see cref="QuaveVik.Zalvero.Database.BaseDATFile">_datFile</see>
        /// </returns>
        public BtrStatus Update(ref N5_11a commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // A failed update also leaves commonObject as given.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        #endregion

        #region --- Save ---

        private BtrStatus Save(N5_11a commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // -1 means no lock. Any code other than the two no-wait locks is rejected before the
            // file is touched.
            if (lockType != BtrOpCode.None
                &&
                lockType != BtrOpCode.SingleNoWaitLock
                &&
                lockType != BtrOpCode.MultiNoWaitLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save does no lookup of its own. It updates or inserts based on the status left by
            // the previous operation on this instance. After a successful get, lock or open it
            // updates the record in place, and after any failure it inserts. Position the file on
            // the record (for example with Exists) right before calling, and do not let another
            // call run in between.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only a newly inserted record is locked; the update path never locks. The
                    // lock call overwrites _btrStatus, so on this path the caller gets the lock's
                    // status, not the insert's. A record held elsewhere raises
                    // RecordLockedException instead of returning a status.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWaitLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region --- Locking Methods ---

        /// <summary>
        /// This method will attempt a MultiNoWait lock on the current record.  This will fail if the record is already locked.
        /// The commonObject will be updated with the possibly updated record in the commonObjects recBuffer (In case the record was changed
        /// before the lock was aquired)
        /// An additonal check is done after making the call to see if the record was locked.  If it was RecordLockedException is thrown.  
        /// It is up to the called to handle this or not.
        /// </summary>
        /// <param name="commonObject"> A <see cref="QuaveVik.Zalvero.Common.Objects.N5_11a"/> object that is to be locked.
        /// </param>
        /// <returns>
        /// </returns>
        public bool LockMultiRecord(ref N5_11a commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded, so commonObject holds
            // whatever the file buffer then contains. A lock held elsewhere raises
            // RecordLockedException, and any other failure returns false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// This method will attempt a SingleNoWait lock on the current record.  This will fail if the record is already locked.
        /// </summary>
        /// <param name="commonObject"> A <see cref="QuaveVik.Zalvero.Common.Objects.N5_11a"/> object that is to be locked.
        /// </param>
        /// <returns>
        /// </returns>
        public bool LockSingleRecord(ref N5_11a commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // This follows the same rules as LockMultiRecord: the buffer is always copied back, a
            // record held elsewhere throws, and other failures return false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.NoError);
            }
        }

        #endregion
    }
}
