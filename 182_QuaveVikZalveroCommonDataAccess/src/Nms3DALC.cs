namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// <para> File ID   : 53</para>
    /// <para> Source    : Nms3</para>
    /// </summary>
    /// <history>
    /// Revisions:
    /// 2015-06-01: Generated
    /// </history>
    public class Nms3DALC : _BaseDALC
    {
        #region Constructors

        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public Nms3DALC() 
            : base()
        { }

        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public Nms3DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // The arguments are passed in OpenFile's order, which differs from this constructor's
            // order.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its result in _btrStatus. A missing file and every other failed
            // status raise different exceptions, so a constructed instance has always opened with
            // status Okay.
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region Open File
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed arguments after systemId are passed to the base overload unchanged. This
            // overload only keeps the returned status in _btrStatus.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 217, 225, 229, -1, 198, 206, 210, -1);
            return _btrStatus;
        }
        #endregion

        #region Exists
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public bool Exists(ref Nms3 commonObject, short keyNumber = 0)
        {
            // Exists has the same side effects as Get. On a match, commonObject is filled with the
            // stored record and the file is positioned there; on a miss, commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region Get: Single/First/Equal
        /// <summary>
        /// Gets the first specified record that matches the Key field(s) of the specified object.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public bool Get(ref Nms3 commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        #region GetEqual
        /// <summary>
        /// Gets the first specified record that matches the Key field(s) of the specified object.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetEqual(ref Nms3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetFirst
        /// <summary>
        /// Gets the first record in the order of the specified key.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetFirst(ref Nms3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreater
        /// <summary>
        /// Gets the first record whose key is greater than the Key field(s) of the specified object.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetGreater(ref Nms3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        #endregion

        #region GetGreaterOrEqual
        /// <summary>
        /// Gets the first record whose key is greater than or equal to the Key field(s) of the specified object.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetGreaterOrEqual(ref Nms3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLast
        /// <summary>
        /// Gets the last record in the order of the specified key.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetLast(ref Nms3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLess
        /// <summary>
        /// Gets the last record whose key is less than the Key field(s) of the specified object.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetLess(ref Nms3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        #endregion

        #region GetLessOrEqual
        /// <summary>
        /// Gets the last record whose key is less than or equal to the Key field(s) of the specified object.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetLessOrEqual(ref Nms3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        #endregion

        #region GetList
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///  	<para>-1: GetFirst/GetNext</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public List<Nms3> GetList(Nms3 commonObject, short keyNumber)
        {
            List<Nms3> resultList;
            Nms3 tempCommonObject;
            bool recordMatches;
            
            // Verify input parameters
            if (keyNumber < -1)
            {
                // Only -1 and non-negative keys pass this check; the upper bound is enforced
                // inside the loop.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Initialize result list
            resultList = new List<Nms3>();

            // Initialize loop processing
            recordMatches = true;

            // Perform the initial record GET
            if (keyNumber == -1)
            {
                // With -1 every record is returned in key 0 order, and commonObject is neither
                // checked nor read.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer supplies the key values from which GetGreaterOrEqual starts.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Evaluate initial record GET status
            while (_btrStatus == BtrStatus.Okay && recordMatches)
            {
                // Get temporary copy of table
                using(tempCommonObject = new Nms3())
                {
                    // The current record is read into a separate object so its fields can be
                    // compared with the caller's. Both sides are trimmed and upper-cased, so "ford
                    // " matches "FORD".
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                
                    // Evaluate input key parameters
                    switch (keyNumber)
                    {
// ------ All records

                    case -1:
                        // Add current record to result list
                        resultList.Add(GetRecordData());
                        break;

// ------ SSN

                    case 0:
                        // Compare data
                        if (tempCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                        {
                            // Compare sub-key
                            if (tempCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                // A blank Seq in the search object matches any Seq. A non-blank
                                // Seq that differs ends the whole list rather than skipping this
                                // record.
                                recordMatches = false;
                            }
                            else
                            {
                                // Add current record to result list
                                resultList.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            recordMatches = false;
                        }
                        break;
                    
// ------ Make

                    case 1:
                        // Compare data
                        if (tempCommonObject.Make.Trim().ToUpper() == commonObject.Make.Trim().ToUpper())
                        {
                            // Add current record to result list
                            resultList.Add(GetRecordData());
                        }
                        else
                        {
                            recordMatches = false;
                        }
                        break;
                    
// ------ Color

                    case 2:
                        // Compare data
                        if (tempCommonObject.Color1.Trim().ToUpper() == commonObject.Color1.Trim().ToUpper())
                        {
                            // Add current record to result list
                            resultList.Add(GetRecordData());
                        }
                        else
                        {
                            // Only Color1 is compared for key 2.
                            recordMatches = false;
                        }
                        break;
                    
// ------ RegState

                    case 3:
                        // Compare data
                        if (tempCommonObject.RegState.Trim().ToUpper() == commonObject.RegState.Trim().ToUpper())
                        {
                            // Compare sub-key
                            if (tempCommonObject.RegNum.Trim().ToUpper() != commonObject.RegNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RegNum.Trim()))
                            {
                                // A blank RegNum or PlateType in the search object matches any
                                // value, and a differing non-blank one ends the list. RegNum is
                                // tested before PlateType, in key order.
                                recordMatches = false;
                            }
                            else if (tempCommonObject.PlateType.Trim().ToUpper() != commonObject.PlateType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PlateType.Trim()))
                            {
                                recordMatches = false;
                            }
                            else
                            {
                                // Add current record to result list
                                resultList.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            recordMatches = false;
                        }
                        break;
                    
// ------ Year

                    case 4:
                        // Compare data
                        if (tempCommonObject.Year.Trim().ToUpper() == commonObject.Year.Trim().ToUpper())
                        {
                            // Compare sub-key
                            if (tempCommonObject.Make.Trim().ToUpper() != commonObject.Make.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Make.Trim()))
                            {
                                // A blank Make or Style in the search object matches any value,
                                // and a differing non-blank one ends the list. Make is tested
                                // before Style, in key order.
                                recordMatches = false;
                            }
                            else if (tempCommonObject.Style.Trim().ToUpper() != commonObject.Style.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Style.Trim()))
                            {
                                recordMatches = false;
                            }
                            else
                            {
                                // Add current record to result list
                                resultList.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            recordMatches = false;
                        }
                        break;
                    
                    default:
                        // A keyNumber above 4 is only rejected here, after the first read has
                        // succeeded. If that read fails, an empty list comes back without an
                        // exception.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    } // switch (keyNumber)
                } // using (tempCommonObject = new Nms3())
                
                // Get next record
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Reading continues along the key the search used, so the order matches the
                    // comparisons above.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } // while (_btrStatus == BtrStatus.Okay && recordMatches)

            // An empty list does not say why nothing came back; _btrStatus holds the status of the
            // last read.
            return resultList;
        }
        #endregion

        #region GetNext
        /// <summary>
        /// Gets the next record relative to the current cursor position. Key field values are ignored.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetNext(ref Nms3 commonObject, short keyNumber = 0)
        {
            // GetNext moves from the position left by the last operation on this file, and
            // keyNumber should be the key that set that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        #endregion

        #region GetPrevious
        /// <summary>
        /// Gets the previous record relative to the current cursor position. Key field values are ignored.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GetPrevious(ref Nms3 commonObject, short keyNumber = 0)
        {
            // GetPrevious moves from the position left by the last operation on this file, and
            // keyNumber should be the key that set that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        #endregion

        #region GoToBookMark
        /// <summary>
        /// Gets the Nms3 record to which the bookmark ID is pointing.
        /// </summary>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus GoToBookMark(ref Nms3 commonObject)
        {
            // Without a bookmark the file is not read, commonObject is left as it was, and the
            // status becomes InvalidPositioning.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
            }

            return _btrStatus;
        }
        #endregion

        #region StepFirst
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus StepFirst(ref Nms3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        #endregion

        #region StepLast
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus StepLast(ref Nms3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        #endregion

        #region StepNext
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus StepNext(ref Nms3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        #endregion

        #region StepPrevious
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus StepPrevious(ref Nms3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Common GET logic
        /// <summary>
        /// Returns a new instance of Nms3 that contains the value from the record buffer. 
        /// </summary>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        private Nms3 GetRecordData()
        {
            // Each call gives a new object, so each list entry is a separate object from the one
            // read next.
            Nms3 returnValue = new Nms3();
            {
                returnValue.tRecBuffer = _datFile.Record.ValueRaw;
                return returnValue;
            }
        }

        /// <summary>
        /// Common logic shared by all Get*() functions.
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Nms3 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the key-based operations have key values to
            // search with. The step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Op codes not listed here leave _btrStatus as the previous call set it, and the copy
            // or clear below then follows that earlier status.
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

            // On any failure, including running off the end of the key, the caller's object is
            // cleared, so its key values cannot be reused for a retry.
            if (_btrStatus == BtrStatus.Okay)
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
        #endregion

        #region Delete
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public bool Delete(Nms3 commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the record matched by keyNumber, and DeleteLast acts
            // after that read. A missing record and a failed delete both return false; _btrStatus
            // tells them apart.
            if (Exists(ref commonObject, keyNumber))
            {
                // Delete the record
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
                {
                    return true;
                }
                
                // Unable to delete the record for another reason
                return false;
            }

            // Record doesn't exist
            return false;
        }
        #endregion

        #region Insert
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus Insert(ref Nms3 commonObject)
        {
            // Unlike the Get methods, a failed insert leaves commonObject unchanged. On success it
            // receives the buffer as the file left it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion
        #region InsertOrUpdate
        /// <summary>
        /// Inserts an empty record with the specified key(s) 
        ///     OR
        /// Updates the record with the specified key(s) with data from the specified object
        /// </summary>
        /// <param name="keyNumber">
        ///     <para>0: SSN, Seq</para>
        ///     <para>1: Make</para>
        ///  	<para>2: Color</para>
        ///  	<para>3: RegState, RegNum, PlateType</para>
        ///  	<para>4: Year, Make, Style</para>
        ///</param>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public bool InsertOrUpdate(Nms3 commonObject, short keyNumber = 0)
        {
            // tObject takes the caller's buffer before Exists runs, because Exists overwrites
            // commonObject with the stored record when found and clears it when not. The insert or
            // update is then made from tObject, so the caller's data is what gets written.
            Nms3 tObject = new Nms3();
            tObject.tRecBuffer = commonObject.tRecBuffer;
            
            if (Exists(ref commonObject, keyNumber))
            {
                // Record exists, Update
                return (Update(ref tObject) == BtrStatus.Okay);
            }
            else
            {
                // Record doesn't exist, Insert
                return (Insert(ref tObject) == BtrStatus.Okay);
            }
        }
        #endregion

        #region Update
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus Update(ref Nms3 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord writes over the record at the current position, so a read or lock on
            // that record must come first. A failed update leaves commonObject unchanged.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion
        #region LockMultiRecord
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public bool LockMultiRecord(ref Nms3 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The record buffer is written back to commonObject even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is checked before the status, so a lock held elsewhere raises
            // RecordLockedException instead of returning false. Other failures return false.
            if (RecordWasLocked) 
            { 
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }
        #endregion

        #region LockSingleRecord
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public bool LockSingleRecord(ref Nms3 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a lock held elsewhere throws, and other failures return
            // false.
            if (RecordWasLocked) 
            { 
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Okay);
        }
        #endregion

        #region Save
        /// <summary>
        /// Inserts the specified record if it doesn't exist; otherwise, saves changes.
        /// </summary>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus SaveAndLockMulti(Nms3 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMulti);
        }
        #endregion
        #region Save
        /// <summary>
        /// Inserts the specified record if it doesn't exist; otherwise, saves changes.
        /// </summary>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        public BtrStatus SaveAndLockSingle(Nms3 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
        }
        #endregion
        #region Save
        /// <summary>
        /// Inserts the specified record if it doesn't exist; otherwise, saves changes.
        /// </summary>
        /// <history>
        /// Revisions:
        /// 2015-06-01: Generated
        /// </history>
        private BtrStatus Save(Nms3 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Invalid, GetEqualAndLockSingle and GetEqualAndLockMulti are the only accepted
            // values; any other op code throws before the record buffer is touched.
            if (lockType != BtrOpCode.Invalid
                && lockType != BtrOpCode.GetEqualAndLockSingle
                && lockType != BtrOpCode.GetEqualAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the _btrStatus left by the last call
            // on this instance, not on a lookup made here, so a GetEqual on the same key should
            // come just before it. Any status other than Okay leads to an insert, not only a
            // missing record.
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Okay)
                {
                    // Only a fresh insert is locked. The lock call overwrites _btrStatus, so the
                    // status returned is that of the lock, and a lock held elsewhere raises
                    // RecordLockedException from inside Save. With lockType Invalid the record is
                    // inserted without a lock, and the update path never locks.
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEqualAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion
    }   
}
