/*
 * Reads records of one dat file through _datFile and moves data between a caller's N5_1a_T buffer
 * (tRecBuffer) and the file's current record. The constructor opens the file and turns failure
 * statuses into exceptions. Every single-record read goes through ExecuteBtrieveGetOperation,
 * which loads the caller's buffer as the search key, runs the operation, and then either copies
 * the found record back or clears the object. GetList walks one key path from a starting record
 * and collects records until one fails that key's filter. Each operation leaves its result in the
 * shared _btrStatus field, and later calls read it; Save, for example, picks update or insert from
 * the status left by the previous call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class N5_1a_TDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing itself. The other constructor and OpenFile are the shown ways to open the
        /// dat file.
        /// </summary>
        public N5_1a_TDALC() : base() { }

        /// <summary>
        /// Opens the file and checks the status it leaves. Success returns normally, FileNotFound
        /// becomes a FileNotFoundException that carries the file name, and any other status becomes
        /// an IOException whose message includes that status. A constructed instance has therefore
        /// always opened its file.
        /// </summary>
        public N5_1a_TDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWriteNotExclusive, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


        /// <summary>
        /// Stores the result in _btrStatus as well as returning it, because the constructor's
        /// switch reads the field rather than the return value. The fixed integer list is passed
        /// through to the base unchanged.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWriteNotExclusive, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 762, 770, 774, -1, 781, 789, 793, -1 );
            return _btrStatus;
        }

        /// <summary>
        /// Exists has the same side effect as Get. On a hit the found record overwrites the
        /// caller's buffer, and on a miss tClearRec clears it. That is why InsertOrUpdate copies
        /// the buffer into a separate object before calling Exists.
        /// </summary>
        public bool Exists(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            // Any status other than Success gives false, not only a record that was not found.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionalEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionalFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionalGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionalGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionalLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionalLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionalLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1, returns every record, starting from the first on key 0. With keys 0
        /// to 5, it starts at the first record greater than or equal to the key held in
        /// commonObject and keeps collecting until a record fails that key's filter. A keyNumber
        /// below -1 throws before any read.
        /// </summary>
        public List<N5_1a_T> GetList(N5_1a_T commonObject, short keyNumber)
        {
            //Note: Keynumber(-1) is used as flag meaning At(Ata) = All Records.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<N5_1a_T> commonObjectList = new List<N5_1a_T>();

            bool includeRecord = true;

            //Setup for initial Get.
            if (keyNumber == -1)
            {
                // The all-records scan never reads commonObject, so it may be null on this path
                // only.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // The caller's buffer supplies the key values that GetGreaterOrEqual searches
                // from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop stops on the first non-Success read, such as the end of the key path, or
            // when a filter sets includeRecord to false.
            while (_btrStatus == BtrStatus.Success && includeRecord)
            {
                // workCommonObject is used only to read fields of the current record for
                // comparison and is disposed on each pass. Kept records come from GetRecordData as
                // separate objects.
                using (N5_1a_T workCommonObject = new N5_1a_T())
                {
                    workCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        //   Note: keyNumber(-1) is used as a flag meaning
                        //   All Records.  The -1 will never appear in the
                        //   file's ACS.
                        case -1:
                            commonObjectList.Add(GetRecordData());
                            break;
                        // Fields are compared after Trim and ToUpper, so a search value of "ny "
                        // matches a stored "NY". A blank optional field in commonObject accepts
                        // any value. For example, with DeptState "NY", DeptFDID blank and
                        // IncidentNum "5", a record NY/any/5 is added, and a later record NY/any/6
                        // ends the scan.
                        case 0:
                            {
                                //  Equal(@)  DeptState(Dept State)
                                //  And Where((DeptFDID = ^1) Or (^1 = Space$))  *OPTIONAL
                                //  And Where((IncidentNum = ^2) Or (^2 = Space$))  *OPTIONAL
                                //  And Where((Exposure = ^3) Or (^3 = Space$))  *OPTIONAL
                                if (workCommonObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                                {
                                    //OPTIONAL
                                    if (workCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.DeptFDID.Trim())))
                                    {
                                        // This break leaves the switch, not the while loop. The
                                        // record is not added, and the false flag ends the loop
                                        // after the following GetNext.
                                        includeRecord = false;
                                        break;
                                    }
                                    //OPTIONAL
                                    if (workCommonObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.IncidentNum.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    //OPTIONAL
                                    if (workCommonObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.Exposure.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    // The first record whose required DeptState differs ends the
                                    // scan rather than being skipped.
                                    includeRecord = false;
                                }
                            }
                            break;
                        // There are no optional filters on this key. A blank IncidentDate in
                        // commonObject matches only records whose IncidentDate is also blank after
                        // trimming.
                        case 1:
                            {
                                //  Equal(@)  IncidentDate
                                if (workCommonObject.IncidentDate.Trim().ToUpper() == commonObject.IncidentDate.Trim().ToUpper())
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                            }
                            break;
                        // DeptState is the required match here, and DeptFDID and IncidentDate are
                        // optional, each with the blank-means-any rule.
                        case 2:
                            {
                                //  Equal(@)  AlarmDate(Dept State)
                                //  And Where((DeptFDID = ^1) Or (^1 = Space$))  *OPTIONAL
                                //  And Where((IncidentDate = ^2) Or (^2 = Space$))  *OPTIONAL
                                if (workCommonObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                                {
                                    //OPTIONAL
                                    if (workCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.DeptFDID.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    //OPTIONAL
                                    if (workCommonObject.IncidentDate.Trim().ToUpper() != commonObject.IncidentDate.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.IncidentDate.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                            }
                            break;
                        // Same shape as key 0: DeptState is required, and DeptFDID, StreetName and
                        // StreetSuf are optional.
                        case 3:
                            {
                                //  Equal(@)  Street(Dept State)
                                //  And Where((DeptFDID = ^1) Or (^1 = Space$))  *OPTIONAL
                                //  And Where((StreetName = ^2) Or (^2 = Space$))  *OPTIONAL
                                //  And Where((StreetSuf = ^3) Or (^3 = Space$))  *OPTIONAL
                                if (workCommonObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                                {
                                    //OPTIONAL
                                    if (workCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.DeptFDID.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    //OPTIONAL
                                    if (workCommonObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.StreetName.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    //OPTIONAL
                                    if (workCommonObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                            }
                            break;
                        // Jur is the required match on this key, and StreetName and StreetSuf are
                        // optional.
                        case 4:
                            {
                                //  Equal(@)  AlarmStreet(Jur)
                                //  And Where((StreetName = ^1) Or (^1 = Space$))  *OPTIONAL
                                //  And Where((StreetSuf = ^2) Or (^2 = Space$))  *OPTIONAL
                                if (workCommonObject.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                                {
                                    //OPTIONAL
                                    if (workCommonObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.StreetName.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    //OPTIONAL
                                    if (workCommonObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                            }
                            break;
                        // ModifiedDate must match, and ModifiedTime is checked only when the
                        // search value is not blank.
                        case 5:
                            {
                                //  Equal(@)  ModifiedDate
                                //  And Where((ModifiedTime = ^1) Or (^1 = Space$))  *OPTIONAL
                                if (workCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    //OPTIONAL
                                    if (workCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                    {
                                        includeRecord = false;
                                        break;
                                    }
                                    commonObjectList.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                            }
                            break;
                        default:
                            // This is reached only after the first read for an unknown key
                            // succeeds. If _datFile.GetGreaterOrEqual fails for that key, GetList
                            // returns an empty list without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // This read runs even when includeRecord has just become false. Afterwards,
                // _btrStatus and the file position reflect the record after the one that ended the
                // scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The list is empty when the first read fails or when the first record already fails
            // the filter.
            return commonObjectList;
        }

        /// <summary>
        /// Reads the next record along keyNumber's path from the position left by the previous
        /// read, the same _datFile.GetNext call that GetList uses.
        /// </summary>
        public BtrStatus GetNext(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.FindNextRecord, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_1a_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.FindPreviousRecord, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record saved as the bookmark, using the key stored with it. On failure the
        /// caller's object is cleared, the same as with the other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_1a_T commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            else
            {
                // With no bookmark set, the file is not touched and the caller's object is left as
                // it was.
                _btrStatus = BtrStatus.BookMarkNotSet;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The step reads go through the same helper, so they also load the caller's buffer first
        /// and copy back or clear it afterwards.
        /// </summary>
        public BtrStatus StepFirst(ref N5_1a_T commonObject)
        {
            //keyNumber is not used in the step operations.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref N5_1a_T commonObject)
        {
            //keyNumber is not used in the step operations.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref N5_1a_T commonObject)
        {
            //keyNumber is not used in the step operations.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNextRecord, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref N5_1a_T commonObject)
        {
            //keyNumber is not used in the step operations.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new N5_1a_T on each call, so each list entry is its own object holding the
        /// current record's raw data.
        /// </summary>
        private N5_1a_T GetRecordData()
        {
            N5_1a_T commonObject = new N5_1a_T();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// This is the single path for every positioned and step read. It loads the caller's
        /// buffer, dispatches on the opcode to the matching _datFile call, and then hands the
        /// result back through the ref parameter and _btrStatus.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_1a_T commonObject, short keyNumber = 0)
        {
            // Equal, greater and less searches take their key values from the record buffer, so
            // the caller's buffer must be loaded before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here calls nothing, and _btrStatus keeps whatever value the
            // previous operation left.
            switch (operation)
            {
                case BtrOpCode.GetPositionalEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetPositionalFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetPositionalGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetPositionalGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetPositionalLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetPositionalLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetPositionalLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.FindNextRecord:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.FindPreviousRecord:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.GetStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.GetStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNextRecord:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.GetStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // On success the found record replaces the caller's buffer. On any failure the object
            // is cleared, so callers never see stale data from the search key.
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
    }
}
